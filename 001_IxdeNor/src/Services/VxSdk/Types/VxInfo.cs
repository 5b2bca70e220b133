/*
 * Holds connection settings for a host and port, with either a username and password or an auth
 * token; a new instance starts cleared, and all five properties take part in equality and hashing.
 */
using IxdeNor.Extensions;
using System;

namespace IxdeNor.Services.VxSdk.Types
{
    public class VxInfo : IEquatable<VxInfo>
    {
        public string Host { get; set; }
        public ushort Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string AuthToken { get; set; }

        public VxInfo()
        {
            Clear();
        }

        /// <summary>
        /// Needs a valid host plus either both username and password or a token; &amp;&amp; binds
        /// tighter than ||, so host and token alone pass.
        /// </summary>
        public bool IsValid => 
            true
            && Host.IsValid()
            && (true
                && Username.IsValid() 
                && Password.IsValid()
                ||
                AuthToken.IsValid()
            )
        ;

        /// <summary>
        /// Leaves empty strings rather than nulls, and port 443.
        /// </summary>
        private void Clear()
        {
            Host = string.Empty;
            Port = 443;
            Username = string.Empty;
            Password = string.Empty;
            AuthToken = string.Empty;
        }

        public override int GetHashCode()
        {
            // Folds each field's hash in with multiplier 23 from seed 17, over the same five
            // fields Equals compares.
            return ((((17 * 23 + Host.GetHashCode())
                * 23 + Port.GetHashCode())
                * 23 + Username.GetHashCode())
                * 23 + Password.GetHashCode())
                * 23 + AuthToken.GetHashCode()
                ;
        }

        public override bool Equals(object obj)
        {
            bool isEquals = false;
            if (obj == null) return isEquals;
            VxInfo objVxInfo = obj as VxInfo;
            if (objVxInfo == null) return isEquals;
            isEquals = (true
                && Host == objVxInfo.Host
                && Port == objVxInfo.Port
                && Username == objVxInfo.Username
                && Password == objVxInfo.Password
                && AuthToken == objVxInfo.AuthToken
                );
            return isEquals;
        }

        public bool Equals(VxInfo other)
        {
            // A null other returns false through the object overload.
            return Equals((object)other); ;
        }
    }
}
