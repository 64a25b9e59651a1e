using System.ComponentModel;

namespace SharedUI {
    /// <summary>
    /// This class inherits from the DisplayNameAttribute,
    /// it also takes a display string value and enriches it
    /// by calling the ControlTextEnricher class.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class EnrichedDisplayNameAttribute : DisplayNameAttribute {
        /// <summary>
        /// The text is enriched once, when the attribute is built; the base class stores the
        /// enriched text.
        /// </summary>
        public EnrichedDisplayNameAttribute(string displayName) : base(ControlTextEnricher.Instance.EnrichText(displayName)) { }

        /// <summary>
        /// Stores the text as given, without enrichment, replacing the value set by the
        /// constructor.
        /// </summary>
        public void SetDisplayName(string displayName) {
            DisplayNameValue = displayName;
        }
    }
}
