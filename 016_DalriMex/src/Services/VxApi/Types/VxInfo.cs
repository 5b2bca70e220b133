/*
 * Serializable connection settings for a VideoXpert server: host, port, credentials or auth token,
 * and an SSL flag that defaults to on; the copy constructor duplicates every field.
 */
using System;
using System.Runtime.Serialization;
using DalriMex.Extensions;

namespace DalriMex.Services.VxApi.Types
{
    [DataContract]
    [Serializable]
    public class VxInfo
    {
        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public ushort Port { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string AuthToken { get; set; }

        [DataMember]
        public bool UseSsl { get; set; } = true;

        public VxInfo()
        {
        }

        public VxInfo(VxInfo other)
        {
            Host = other.Host;
            Port = other.Port;
            Username = other.Username;
            Password = other.Password;
            AuthToken = other.AuthToken;
            UseSsl = other.UseSsl;
        }

        /// <summary>
        /// Needs a host, a nonzero port and either both username and password or an auth token; a
        /// token alone suffices.
        /// </summary>
        public bool IsValid => Host.IsValid() &&
                               Port != default &&
                               ((Username.IsValid() && Password.IsValid()) || AuthToken.IsValid());
    }
}
