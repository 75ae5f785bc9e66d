namespace TelteTor
{
    /// <summary>
    /// Multicast groups of an ACSINet domain or cluster. Domains and clusters share one ID space
    /// (1 to 128), and each ID owns the block 239.192.ID.0/24 of the organisation-local scope:
    /// the control group is .0 and audio stream n (1 to 16) is .n.
    /// Example: ID 5 gives control 239.192.5.0 and audio stream 3 239.192.5.3.
    /// </summary>
    public static class acsinetMulticastAddressing
    {
        public static string acsinet_getControlAddrText(byte blockId)
        {
            return $"239.192.{blockId}.0";
        }

        public static string acsinet_getAudioAddrText(byte blockId, byte streamNo)
        {
            return $"239.192.{blockId}.{streamNo}";
        }
    }
}
