using System;
using System.Collections.Concurrent;
using System.Data.SqlTypes;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Numerics;

namespace BelraRo
{
    public partial class callavia_device : IDisposable
    {
        #region public structures and enums
        #endregion

        #region private enums

        #endregion

        #region properties and indexers

        #endregion

        #region events

        #endregion
    }
}
