using System;

namespace Org.Evribex.DNJ.UI.DNJSettings
{
    /// <summary>
    /// The two handle values of a range slider; ToString gives them as a JavaScript array, e.g.
    /// [0,100].
    /// </summary>
    [Serializable]
    public class Interval
    {
        private int _from;
        private int _to;

        public Interval(int from, int to)
        {
            _from = from;
            _to = to;
        }

        public override string ToString()
        {
            return "[" + _from + "," + _to + "]";
        }
    }
}
