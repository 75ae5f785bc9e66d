namespace TellaLia
{
    /// <summary>
    /// Tool-wide settings. The tool ships under one brand, so a branded text is the text as written,
    /// for UI texts and device model names alike.
    /// </summary>
    public static class ToolConfig
    {
        public static string GetBrandedText(string text)
        {
            return text;
        }
    }
}
