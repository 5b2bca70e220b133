namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// The vnc should always use the mirror driver so that it works with 3d/gpu rendered screens.
    /// In specific cases we want to force the vnc server to turn off the mirror driver and just use
    /// gdi capture.  This is needed when we need to actively move a window between a primary and secondary
    /// displays and continual has problems with the mirror driver not reenabling itself.
    /// </summary>
    public interface IVncConfigurationManager
    {
        /// <summary>
        /// Makes the server's extra-ports setting match the expected value; returns a bool result.
        /// </summary>
        bool ReconcileExtraPortsConfiguration(string expectedExtraPortConfiguration);

        /// <summary>
        /// Checks to see if the client viewer is protected by the vnc password
        /// </summary>
        /// <returns>
        /// True if the client viewer is protected by a password.
        /// </returns>
        bool IsViewerPasswordSet();

        /// <summary>
        /// Sets the vnc password to allow clients to connect
        /// </summary>
        /// <param name="password">
        /// The allow password
        /// </param>
        /// <returns>
        /// The encrypted password
        /// </returns>
        byte[] SetClientPassword(string password);

        /// <summary>
        /// Gets the vnc password that is used to allow clients to connect
        /// </summary>
        /// <returns>
        /// Get the encrypted password
        /// </returns>
        byte[] GetClientPassword();

        /// <summary>
        /// Decrypt the Client password to a string
        /// </summary>
        /// <param name="password">The encrypted password to Decrypt</param>
        /// <returns>A string decrypted password; otherwise, null</returns>
        string DecryptPassword(byte[] password);
        
        /// <summary>
        /// Flag used to disable the vnc mirror driver
        /// </summary>
        bool UseMirrorDriver { get; set; }

        /// <summary>
        /// Returns true if the VNC service is running.
        /// </summary>
        bool CheckIsVncServiceRunning();
    }
}
