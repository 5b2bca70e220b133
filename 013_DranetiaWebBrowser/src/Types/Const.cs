/*
 * Holds the two inline HTML pages the browser shows instead of a real site: a spinner while
 * waiting, and a message for an invalid address.
 */
using System.Windows;

namespace Dranetia.WebBrowser.Types
{
    class Const
    {
        /// <summary>
        /// Shown after startup and by OnLoading and LoadLoadingUrl. The load-error and
        /// loading-state handlers compare URLs against this exact string so that this page is
        /// ignored.
        /// </summary>
        public const string LoadingHtml =
            @"<html><style type=""text/css"">.lds-spinner{display: inline-block; position: relative; width: 64px; height: 64px;}.lds-spinner div{display: inline-block; position: absolute; left: 6px; width: 13px; background: #fff; animation: lds-spinner 1.2s cubic-bezier(0, 0.5, 0.5, 1) infinite;}.lds-spinner div:nth-child(1){left: 6px; animation-delay: -0.24s;}.lds-spinner div:nth-child(2){left: 26px; animation-delay: -0.12s;}.lds-spinner div:nth-child(3){left: 45px; animation-delay: 0;}@keyframes lds-spinner{0%{top: 6px; height: 51px;}50%, 100%{top: 19px; height: 26px;}}.mystyle{margin: 20px;}</style><body bgcolor=""#222""> <center> <div class=""mystyle""> <div class=""lds-spinner""> <div></div><div></div><div></div></div></div></center></body></html>";

        /// <summary>
        /// A plain dark page with white text, loaded through LoadInvalidUrl.
        /// </summary>
        public const string InvalidUrlHtml =
            @"<html><body bgcolor=""#222""><center><p style=""color: #fff; margin: 20px;"">The web page address is not valid.</p></center></body></html>";
    }
}
