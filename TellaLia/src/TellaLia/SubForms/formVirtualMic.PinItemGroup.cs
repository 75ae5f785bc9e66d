/*
 * Groups pin-number and enable-flag pairs for formVirtualMic inside one private nested struct.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TellaLia.SubForms
{
    public partial class formVirtualMic : BaseForm
    {
        [StructLayout(LayoutKind.Auto)]
        private struct PinItemGroup
        {
            /// <summary>
            /// A default-initialized struct leaves this list null until one is assigned.
            /// </summary>
            public List<(int pin, bool enable)> items;
        }
    }
}
