namespace OpcServerFramework
{
    //NOTE:  These functions do not perform proper locking and are to be used only with caution and for the purposes described in the comments.
    public interface IOpcServerFrameworkAdvancedFeatures
    {
        /// <summary>
        /// Enable and set the queue size for OverflowDetect feature
        /// </summary>
        /// <param name="iSoftingQueueZize">the GDS queue size for an item (used to display a warning message when the overflow can be reached)</param>
        void ActivateOverflowDetection(int iSoftingQueueZize);

        /// <summary>
        /// Write on DA item.
        /// </summary>
        /// <param name="itemName">Name of the DA item to write</param>
        /// <param name="itemValue">Value to write</param>
        void WriteStringToDaItem(string itemName, string itemValue);


        /// <summary>
        /// Get the path for S3k configuration files
        /// </summary>
        /// <param name="useDefaultRoot">if true the curent directory is used as a the default path root. This path (request server/config) is use by most of the S3K servers</param>
        /// <returns>the path for S3k configuration files </returns>
        string S3kGetPathForConfigFiles(bool useDefaultRoot);

        /// <summary>
        /// Get the path for Management.SERVICE configuration files (*.bissite and *.bisprofile)
        /// </summary>
        /// <param name="useDefaultRoot">if true the default path is used \Ixdalin\S3kPS\BIS\Manag.. (50 not 51)</param>
        /// <returns>the path for Management.SERVICE configuration files</returns>
        string S3kGetMgtSPath(bool useDefaultRoot);

        /// <summary>
        /// Sets how many seconds shutdown may take.
        /// </summary>
        void SetShudownTimeoutSeconds(int shudownTimeoutSeconds);
    }
}
