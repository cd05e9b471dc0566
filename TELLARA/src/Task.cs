namespace TELLARA {
    //Hold cases, ideal case, criteria set... the configuration of a problem...

#region Generic Task, basic I/O resources & data

    public abstract class Task {

        /// <summary>
        /// Base for tasks; only derived types can be created.
        /// </summary>
        protected Task() {
        }
    }

#endregion

}
