/*
 * Reads and rewrites the Meinburg ntp.conf under the 32-bit Program Files folder, and checks
 * whether an ntpd process is running. IsNtpServerSetTo and SetNtpServer both read lines through
 * ReadConfigLines and pick server lines with IsServerLine. Only the first server line is checked,
 * while every server line is replaced when setting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Windows
{
  /// <summary>
  ///   In charge of managing the Meinburg Radio Clock Sync Manager configuration
  ///   which is really just a glorified NTP daemon.
  /// </summary>
  public class MeinburgConfigurationManager : INtpConfigurationManager
  {
    private static readonly string NTP_PROCESS_NAME = "ntpd";
    private static readonly string MEINBURG_NTPCONF_PATH =
      string.Format("{0}\\NTP\\etc\\ntp.conf", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86));


    public bool IsNtpServerSetTo(string desiredNtpServer)
    {
      var serverLine = ReadConfigLines().FirstOrDefault(IsServerLine);
      // A missing file or no server line gives an empty string, so the result is false; Contains
      // matches substrings, so "ntp1" also matches "server ntp10 iburst".
      var result = (serverLine ?? "").Contains(desiredNtpServer);
      if (result)
        Log.DebugFormat("Yes, NTP is already set to {0}.", desiredNtpServer);
      else
        Log.InfoFormat("Nope, NTP server isn't set to {0} as desired. It's {1} instead.", desiredNtpServer, serverLine);
      return result;
    }


    public bool SetNtpServer(string ntpServer)
    {
      if (!DoesConfigFileExist)
      {
        Log.WarnFormat("Looks like Meinburg NTP is not installed. {0} not found.", MEINBURG_NTPCONF_PATH);
        return false;
      }
      bool foundServerLine = false;
      // foundServerLine is set inside the lambda, so it is only reliable after ToList has run the
      // query.
      IList<string> configLines = ReadConfigLines().Select(line => {
        if (IsServerLine(line))
        {
          foundServerLine = true;
          return BuildServerLine(ntpServer);
        }
        return line;
      }).ToList();

      if (!foundServerLine)
        configLines.Add(BuildServerLine(ntpServer));

      File.WriteAllLines(MEINBURG_NTPCONF_PATH, configLines);
      Log.DebugFormat("Set NTP server to {0}.", ntpServer);
      return true;
    }


    public bool IsNtpDaemonRunning()
    {
      return Process.GetProcessesByName(NTP_PROCESS_NAME).Length > 0;
    }


    private bool DoesConfigFileExist { get { return File.Exists(MEINBURG_NTPCONF_PATH); } }


    private IList<string> ReadConfigLines()
    {
      if (!DoesConfigFileExist)
        return new List<string>();
      return File.ReadAllLines(MEINBURG_NTPCONF_PATH).ToList();
    }


    private string BuildServerLine(string server)
    {
      return String.Format("server {0} iburst", server);
    }


    private bool IsServerLine(string line)
    {
      // The test is a case-sensitive prefix test, so indented or commented-out server lines are
      // not matched.
      return line.StartsWith("server");
    }
  }
}
