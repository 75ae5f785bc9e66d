using System.Drawing;

namespace TelteTor
{
    /// <summary>
    /// Centralised UI colour constants shared across all forms.
    /// </summary>
    internal static class UiColors
    {
        /// <summary>Brand / action-button accent colour.</summary>
        public static readonly Color AccentBlue    = Color.FromArgb(0, 102, 204);

        /// <summary>Muted caption-text colour for secondary labels and status bars.</summary>
        public static readonly Color MutedGrayText = Color.FromArgb(120, 120, 120);

        /// <summary>Warning-state text colour.</summary>
        public static readonly Color WarningText   = Color.FromArgb(210, 105, 30);
    }
}
