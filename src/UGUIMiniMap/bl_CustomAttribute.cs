using UnityEngine;
using System;

namespace UGUIMiniMap
{
    /// <summary>
    /// Attribute for draw a label in inspector
    /// </summary>
    public class SeparatorAttribute : PropertyAttribute
    {
        /// <summary>
        /// Title of the separator
        /// </summary>
        public readonly string title;
        /// <summary>
        /// With no title given, the title is an empty string, not null.
        /// </summary>
        public SeparatorAttribute()
        {
            this.title = string.Empty;
        }
        public SeparatorAttribute(string _title)
        {
            this.title = _title;
        }

    }

    /// <summary>
    /// Attribute for draw a LayerMask in inspector
    /// </summary>
    public class LayerMaskAttribute : PropertyAttribute
    {

        public LayerMaskAttribute() { }
    }

    /// <summary>
    /// Attribute for draw a toggle in the inspector with title
    /// </summary>
    public class CustomToggleAttribute : PropertyAttribute
    {
        /// <summary>
        /// Title of the toggle
        /// </summary>
        public readonly string title;

        public CustomToggleAttribute()
        {
            this.title = string.Empty;
        }
        public CustomToggleAttribute(string _title)
        {
            this.title = _title;
        }
    }

    /// <summary>
    /// Attribute for add a button in the inspector
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class InspectorButtonAttribute : PropertyAttribute
    {
        /// <summary>
        /// Each attribute copies this value when it is constructed, so changing it affects only
        /// attributes created afterwards.
        /// </summary>
        public static float kDefaultButtonWidth = 150;

        /// <summary>
        /// The button's method name, kept exactly as passed.
        /// </summary>
        public readonly string MethodName;

        private float _buttonWidth = kDefaultButtonWidth;

        public InspectorButtonAttribute(string MethodName)
        {
            this.MethodName = MethodName;
        }

        public float ButtonWidth
        {
            get { return _buttonWidth; }
            set { _buttonWidth = value; }
        }
    }

}
