/*
 * Keeps one controller per request in HttpContext.Items and one string-keyed state dictionary per
 * visitor in the session, each created on first access. The controller holds no fields, so every
 * instance reads the language from the URL and shares the same session dictionary. State set on
 * one request is read back on later ones.
 */
using System.Collections.Generic;
using System.Web;
using Constants;

namespace UIProccess
{
    /// <summary>The current request's language and a state that the visitor's session keeps across requests.</summary>
    public class PageController
    {
        private const string StateKey = "PageControllerState";

        public static PageController Current
        {
            get
            {
                // Items lasts for one request, so each request starts with a fresh controller.
                var controller = HttpContext.Current.Items[StateKey] as PageController;
                if (controller == null)
                    HttpContext.Current.Items[StateKey] = controller = new PageController();
                return controller;
            }
        }

        public CurrentLanguageTextEnum CurrentLanguage
        {
            get { return PageHelper.GetLanguage(); }
        }

        private static Dictionary<string, object> State
        {
            get
            {
                // Needs session state for the request; when HttpContext.Current.Session is null,
                // this line throws.
                var state = HttpContext.Current.Session[StateKey] as Dictionary<string, object>;
                if (state == null)
                    HttpContext.Current.Session[StateKey] = state = new Dictionary<string, object>();
                return state;
            }
        }

        public object GetStateValue(string key)
        {
            object value;
            // A missing key and a stored null both come back as null.
            return State.TryGetValue(key, out value) ? value : null;
        }

        public void SetStateValue(string key, object value)
        {
            State[key] = value;
        }

        public void ResetState()
        {
            // Clears every key of the visitor, not only those that one page set.
            State.Clear();
        }
    }
}
