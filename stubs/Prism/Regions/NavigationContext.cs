// Stand-in for Prism's Prism.Regions.NavigationContext (Prism is not served): what one navigation
// request hands to the views and view models it reaches.
namespace Prism.Regions
{
    public class NavigationContext
    {
        public NavigationContext(NavigationParameters parameters)
        {
            Parameters = parameters ?? new NavigationParameters();
        }

        /// <summary>
        /// The request's parameters; empty, never null, when the request had none.
        /// </summary>
        public NavigationParameters Parameters { get; }
    }
}
