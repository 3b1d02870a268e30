using System.Collections;

namespace ImageLib.util
{
    /// <summary>
    /// The shared action history: one list of actions for each context, kept by the context's guid.
    /// </summary>
    public static class GlobalActionHash
    {
        private static Hashtable globals = new Hashtable();
        private static string currentGuid = "";

        public static void SetCurrentGuid(string guid)
        {
            currentGuid = guid;
        }

        /// <summary>The current context's actions, made on first use.</summary>
        public static GlobalAction CurrentGlobal()
        {
            GlobalAction global = (GlobalAction)globals[currentGuid];
            if (global == null)
            {
                global = new GlobalAction();
                globals[currentGuid] = global;
            }
            return global;
        }
    }

    /// <summary>The actions of one context.</summary>
    public class GlobalAction
    {
        public ArrayList ActionList = new ArrayList();
    }
}
