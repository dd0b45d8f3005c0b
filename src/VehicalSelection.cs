/*
 * Runs the vehicle shop, showing one vehicle at a time while Previous and Next move through the
 * array and recheck ownership. Each vehicle's ownership is stored under the VehicalID prefix plus
 * its name: 1 for owned, 0 or missing for locked. The first vehicle is marked owned on every
 * Awake. Buying spends coins and makes the vehicle the selected one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class VehicalSelection : MonoBehaviour
{

    public GameObject[] Vehicals;
    public int CurrentVehicalId;
    public GameObject Btn_Previous, Btn_Next, Btn_Equip, Btn_CarNext, img_Lock, pnl_CoinsMessage;
    // Use this for initialization
    void Awake()
    {
        PlayerPrefs.SetInt(Prefs.VehicalID + Vehicals[0].GetComponent<VehicalData>().VehicalName, 1);
    }
    void Start()
    {
        FncActiveVehical();
        Btn_Previous.SetActive(false);
        FncCheckUnLocking();
    }

    void FncActiveVehical()
    {
        // Hides each vehicle and reactivates the current one on every pass, so after the loop only
        // Vehicals[CurrentVehicalId] is active.
        for (int i = 0; i < Vehicals.Length; i++)
        {
            Vehicals[i].SetActive(false);
            Vehicals[CurrentVehicalId].SetActive(true);
        }
    }

    void FncCheckUnLocking()
    {
        // A locked vehicle shows the lock and the Equip button and hides the button that moves on.
        if (PlayerPrefs.GetInt(Prefs.VehicalID + Vehicals[CurrentVehicalId].GetComponent<VehicalData>().VehicalName) == 0)
        {
            img_Lock.SetActive(true);
            Btn_CarNext.SetActive(false);
            Btn_Equip.SetActive(true);
        }
        if (PlayerPrefs.GetInt(Prefs.VehicalID + Vehicals[CurrentVehicalId].GetComponent<VehicalData>().VehicalName) == 1)
        {
            img_Lock.SetActive(false);
            Btn_CarNext.SetActive(true);
            Btn_Equip.SetActive(false);
            // Only an owned vehicle is saved as selected.
            PlayerPrefs.SetInt(Prefs.SelectedVehicalId, CurrentVehicalId);
        }
    }
    public void Btn_NextVehical()
    {
        // With 3 vehicles at id 1, the id becomes 2, which equals Length - 1, so Next is hidden.
        if (CurrentVehicalId < Vehicals.Length - 1)
        {
            CurrentVehicalId++;
            FncActiveVehical();
            Btn_Previous.SetActive(true);
        }
        if (CurrentVehicalId == Vehicals.Length - 1)
        {
            Btn_Next.SetActive(false);
        }
        FncCheckUnLocking();
    }

    public void Btn_PreviousVehical()
    {
        if (CurrentVehicalId > 0)
        {
            CurrentVehicalId--;
            FncActiveVehical();
            Btn_Next.SetActive(true);
        }
        if (CurrentVehicalId == 0)
        {
            Btn_Previous.SetActive(false);
        }
        FncCheckUnLocking();
    }

    public void FncBtnEquip()
    {
        if (PlayerPrefs.GetInt(Prefs.VehicalID + Vehicals[CurrentVehicalId].GetComponent<VehicalData>().VehicalName) == 0)
        {
            // Coins are compared with the float cost, but the cost is truncated to an int when
            // deducted; with too few coins nothing happens.
            if (PlayerPrefs.GetInt(Prefs.Coins) >= Vehicals[CurrentVehicalId].GetComponent<VehicalData>().VechicalCost)
            {
                int Coins = PlayerPrefs.GetInt(Prefs.Coins) - (int)Vehicals[CurrentVehicalId].GetComponent<VehicalData>().VechicalCost;
                PlayerPrefs.SetInt(Prefs.VehicalID + Vehicals[CurrentVehicalId].GetComponent<VehicalData>().VehicalName, 1);
                PlayerPrefs.SetInt(Prefs.Coins, Coins);
                PlayerPrefs.SetInt(Prefs.SelectedVehicalId, CurrentVehicalId);
                img_Lock.SetActive(false);
                Btn_CarNext.SetActive(true);
                Btn_Equip.SetActive(false);
            }
        }
    }
    public void FncCoinsOk()
    {
    }
}
