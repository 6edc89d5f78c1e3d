/*
 * Holds the name, parameter names and body of a JavaScript function and writes it out as source
 * text through ToString. A null Name gives an anonymous function expression, which SetAnonymous
 * restores. The designer attributes let the object expand in a property grid and keep Body as the
 * inner content of its tag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.ComponentModel;

namespace Org.Evribex.DNJ.Settings
{
    [Serializable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ClientFunction
    {
        private string _name = null;
        private List<string> _params = new List<string>();
        private string _body = "";

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(false)]
        public List<string> Parameters
        {
            get
            {
                return _params;
            }
            set
            {
                _params = value;
            }
        }
        [RefreshProperties(RefreshProperties.Repaint)]
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [NotifyParentProperty(true)]
        public string Body
        {
            get
            {
                return _body;
            }
            set
            {
                _body = value;
            }
        }
        public void SetAnonymous()
        {
            Name=null;
        }
        public ClientFunction()
        {
        }

        public ClientFunction(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Copies the array items into the existing Parameters list in order; Body stays empty.
        /// </summary>
        public ClientFunction(string name, string[] parameters)
        {
            Name = name;
            for (int i = 0; i < parameters.Length; i++)
            {
                Parameters.Add(parameters[i]);
            }

        }
        public ClientFunction(string name,string[] parameters,string body)
        {
            Name = name;
            for (int i = 0; i < parameters.Length; i++)
            {
                Parameters.Add(parameters[i]);
            }
            Body = body;

        }
        /// <summary>
        /// Body and the parameter names are inserted verbatim, with no escaping. Name f, parameters
        /// a and b and body "return a+b;" give "function f(a,b){return a+b;}". A null Name gives
        /// "function(a,b){return a+b;}".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder fsb = new System.Text.StringBuilder();
            // Only null means anonymous; an empty Name still writes "function (" with a space.
            if (Name == null)
                fsb.Append("function(");
            else
                fsb.Append("function " + Name + "(");

            for (int i = 0; i < Parameters.Count; i++)
            {
                if (i > 0) fsb.Append(",");
                fsb.Append(Parameters[i]);
            }
            fsb.Append("){" + Body + "}");
            return fsb.ToString();
        }
    }
}
