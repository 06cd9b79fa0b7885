using System;

namespace Common
{
    /// <summary>
    /// Re-puts (lays out again) the controls of an <see cref="AyUserControl"/> after a batch of changes.
    /// </summary>
    public class Engineer
    {
        private readonly AyUserControl mOwner;

        public Engineer(AyUserControl owner)
        {
            mOwner = owner;
        }

        /// <summary>Holds off the layout while controls are set and added.</summary>
        public void ReputBeginAll(RouteArgs e)
        {
            mOwner.SuspendLayout();
        }

        /// <summary>Lays out all controls set and added since <see cref="ReputBeginAll"/>.</summary>
        public void ReputEndAll(RouteArgs e)
        {
            mOwner.ResumeLayout(true);
        }
    }

    /// <summary>
    /// Arguments of a call routed through the controls: the object it comes from.
    /// </summary>
    public class RouteArgs : EventArgs
    {
        public RouteArgs(object source)
        {
            Source = source;
        }

        public object Source { get; }
    }
}
