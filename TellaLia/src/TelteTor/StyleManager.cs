/*
 * Holds a fixed theme in static fields: an 8-point Microsoft Sans Serif font plus light grey,
 * black, silver, dim grey and white colours for forms, buttons and data grids. Both apply methods
 * have empty bodies, so calling them leaves forms and controls unchanged.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TelteTor
{
    class StyleManager
    {
        private const bool STYLE_MANAGER_DISABLED = true;

        public static void ApplyTheme(Form form)
        {
        }

        private static Font _font = new Font("Microsoft Sans Serif", 8F);
        private static Color _backColor = Color.FromArgb(230, 230, 230);
        private static Color _foreColor = Color.Black;
        private static Color _btnBackColor = Color.Silver;
        private static Color _btnForeColor = Color.Black;
        private static Color _btnBorderColor = Color.DimGray;
        private static Color _dgBackColor = Color.FromArgb(255, 255, 255);
        private static Color _dgForeColor = Color.Black;

        public static void ApplyControlTheme(Control control)
        {
        }
    }
}
