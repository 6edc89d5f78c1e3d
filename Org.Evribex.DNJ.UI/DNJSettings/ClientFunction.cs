/*
 * Holds a JavaScript function as a name, a parameter list and a body, and writes it out as
 * function source text. The constructors copy the given parameter array into the list, and
 * ToString joins the parts. A null name, which is what SetAnonymous sets, gives an anonymous
 * function.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;

namespace Org.Evribex.DNJ.UI.DNJSettings
{
    [Serializable]
    public class ClientFunction
    {
        private string _name;
        /// <summary>
        /// Initialised here so Parameters is not null unless the setter assigns null; the array
        /// constructors add to this list.
        /// </summary>
        private List<string> _params = new List<string>();
        private string _body;

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public List<string> Parameters
        {
            get { return _params; }
            set { _params = value; }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }

        public void SetAnonymous()
        {
            this.Name = null;
        }

        public ClientFunction()
        { 
        }
        public ClientFunction(string name)
        {
            this.Name = name;
        }

        public ClientFunction(string name, string[] parameters)
        {
            this.Name = name;
            // Passing a null array throws NullReferenceException at parameters.Length.
            for (int i = 0; i < parameters.Length; i++)
            {
                this.Parameters.Add(parameters[i]);
            }
        }

        public ClientFunction(string name, string[] parameters, string body)
        {
            this.Name = name;
            for (int i = 0; i < parameters.Length; i++)
            {
                this.Parameters.Add(parameters[i]);
            }
            this.Body = body;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (this.Name == null)
            {
                sb.Append("function(");
            }
            else
            {
                sb.Append("function " + this.Name + "(");
            }
            // Parameters are joined with commas and no spaces, and a null Body adds nothing. Name
            // "f", parameters a and b and body "return a;" give function f(a,b){return a;}.
            for (int i = 0; i < this.Parameters.Count;i++)
            {
                if (i > 0)
                    sb.Append(",");
                sb.Append(this.Parameters[i]);
            }
            sb.Append("){" + this.Body + "}");
            return sb.ToString();
        }
    }
}
