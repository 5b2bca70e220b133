using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Windows.WindowsApi;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// Gets a Negotiate token for the logged-on user as Base64, or an empty string when none is
    /// obtained. Failures inside the SSPI calls are caught and logged, not thrown.
    /// </summary>
    public static class SingleSignOnHelper
    {
        /**
         * Our well-known bytePrefix which identifies whether we are encoding a KRB5 AP-REQ or a Kerberos v5 AP-REQ.
         */
        static readonly byte[] KRB5_TICKET_PREFIX = new byte[] { 0x60, 0x82 };

        /// <summary>
        /// Capacity, in bytes, of the output buffer created for InitializeSecurityContext.
        /// </summary>
        const int SEC_BUFFER_SIZE = 12288;
        const string NEGOTIATE_PACKAGE_NAME = "Negotiate";
        const int SECPKG_CRED_OUTBOUND = 2;
        const int ISC_REQ_ALLOCATE_MEMORY = 0x100;
        const int SECURITY_NATIVE_DREP = 0x10;
        /// <summary>
        /// The only status turned into ActiveDirectoryUnavailableException. Any other status,
        /// including other failures, goes on to read the output buffer.
        /// </summary>
        const int NO_DOMAIN_CREDENTIALS_STATUS = -2146892976;

        /// <summary>
        /// A method to obtain the Single Sign On ticket for this machine
        /// </summary>
        /// <remarks>
        /// The availability of valid SSO tickets is dependent on how the domain is configured, and how the machine was logged in with the user.  This method will work
        /// when the current user has been performed through the windows login and the windows account is part of the domain.
        /// 
        /// If the SSO Ticket is returned as an empty string (i.e. ""), it is highly recommended that the caller does not proceed further with SSO 
        /// as the situation requires administration or support attention.
        /// </remarks>
        /// <param name="targetName">The name of the target to authenticate with.</param>
        /// <returns>Single sign on ticket or an empty string if no SSO ticket available</returns>
        public static String GetSSOTicket(String targetName)
        {
            // Stays empty unless the token starts with KRB5_TICKET_PREFIX, so a token without that
            // prefix also yields an empty string.
            String ret = "";

            // PrepareConstrainedRegions() method must be called immediately before the try block
            RuntimeHelpers.PrepareConstrainedRegions();

            // By being in the finally clause, the code guarantees immediate caching of the Safe Handles and prevents
            // them from backing out due to an TPE or Async exception being thrown.  Thus no handle is leaked. It also means
            // that any AsyncExceptions thrown in between the actual inter op call and the assignment of the outputted handle
            // are guaranteed to be readily cached in serializable state and cached in the local context.
            try
            { }
            finally
            {
                SafeCredentialHandle _credentials = new SafeCredentialHandle();
                TimeStamp ts = new TimeStamp();

                // Disposed first in the inner finally because the context is built on the
                // credentials, which are released after it.
                SafeContextHandle hSecContext = new SafeContextHandle();
                uint ContextAttributes = 0;

                // We don't have a valid Windows context handle at this moment, so we are going to use
                // an object with static methods, rather than associating the marshalling handle's back         
                // reference to our handle, we need to allocate a buffer ourselves. 
                SecBufferDesc secBuffer = new SecBufferDesc(SEC_BUFFER_SIZE);

                // attach our safe type to the handle without running into AsyncExceptions
                try
                {
                    // load our acceptance credentials based on the accepting component's package name.
                    // this returns us a safe credentials handle and a timestamp showing how long they are valid
                    Sspi.AcquireCredentialsHandle(
                        null,
                        NEGOTIATE_PACKAGE_NAME,
                        SECPKG_CRED_OUTBOUND,
                        IntPtr.Zero,
                        IntPtr.Zero,
                        0,
                        IntPtr.Zero,
                        ref _credentials.rawHandle,
                        ref ts);

                    // Load up security context 
                    if (Sspi.InitializeSecurityContext(
                        ref _credentials.rawHandle, IntPtr.Zero, targetName,
                        ISC_REQ_ALLOCATE_MEMORY,
                        0, SECURITY_NATIVE_DREP,
                        IntPtr.Zero, 0, out hSecContext.rawHandle, out secBuffer, out ContextAttributes,
                        out ts) == NO_DOMAIN_CREDENTIALS_STATUS)
                    {
                        // we do not have domain credentials on this machine
                        throw new ActiveDirectoryUnavailableException();
                    }

                    // render the buffer as a byte array
                    Byte [] buffer = secBuffer.GetSecBufferByteArray();

                    // check for our security token, which prefixes 0x60 0x82 .. this verifies we are really doing a kerberos ticket
                    if (buffer.StartsWith(KRB5_TICKET_PREFIX))
                    {
                        // convert the returned negotiation buffer into a Base64 encoded string to be sent to the server
                        ret = Convert.ToBase64String(buffer);
                    }
                }
                catch(Exception e)
                {
                    // Every failure, including the ActiveDirectoryUnavailableException thrown
                    // above, ends here, so callers see an empty string rather than an exception.
                    Log.DebugException(e);
                }
                finally
                {
                    // always clean-up our unmanaged resources first
                    hSecContext.Dispose();

                    // release all of the handles we have obtained along the way
                    _credentials.Dispose();

                    // set buffer to empty lest the methods fail        
                    secBuffer.Dispose();
                }
            }

            // The Base64 text encodes the whole token, prefix included.
            return ret;
        }
    }
}
