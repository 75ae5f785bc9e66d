using TellaLia;
using BelraRo;
using TelteTor.Properties;

namespace TelteTor.SubForms
{
    public partial class formNexoHub : TellaLia.BaseForm
    {
        /// <summary>
        /// Sender takes 0, and each receiver view counts up from it in declaration order.
        /// </summary>
        private enum HubRoleView
        {
            Sender = 0,
            ReceiverDomain,
            ReceiverAcsiv1,
        }

    }
}
