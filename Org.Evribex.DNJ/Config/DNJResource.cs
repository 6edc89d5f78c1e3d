/*
 * Keeps one static table of script resources keyed by id and turns it into a comma-separated
 * resource string. LoadConfig deserializes a DNJResource list from an XML manifest resource of a
 * named assembly and hands it to AddResourcesList. AddResourcesList stores plain entries under
 * their own id and group children under "group.child". Each stored entry gets an Order derived
 * from the table's size when it is added. GetResourceString sorts by that Order and folds each
 * group's children into "group[child1,child2]". The table and the record of loaded XML names are
 * static and shared by all callers in the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Org.Evribex.DNJ.Exceptions;

namespace Org.Evribex.DNJ.Config
{
    ///<summary>
    ///Class for Resources Object
    ///</summary>
    [Serializable()]
    public class DNJResource: IComparable
    {
        private string id;
        private string assembly;
        private int order;
        private bool loadMe;
        private string innerScript;
        
        [XmlAttribute("id")]
        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        [XmlAttribute("assembly")]

        public string Assembly
        {
            get
            {
                return assembly;
            }
            set
            {
                assembly = value;
            }
        }
        [XmlIgnore()]
        public int Order
        {
            get
            {
                return order;
            }
            set
            {
                order = value;
            }
        }
        [XmlIgnore()]
        public bool LoadMe
        {
            get
            {
                return loadMe;
            }
            set
            {
                loadMe = value;
            }
        }      
        [XmlIgnore()]
        public string InnerScript
        {
            get
            {
                return innerScript;
            }
            set
            {
                innerScript = value;
            }
        }

      
        /// <summary>
        /// Children read from nested XML elements. An entry with an empty Assembly and at least one
        /// child is a group, and only its children are stored.
        /// </summary>
        public List<DNJResource> Resources = new List<DNJResource>();

        public DNJResource()
        {
            Order = 0;
        }
        public DNJResource(string id, string asm)
        {
            ID = id;
            Assembly = asm;
        }

        public override string ToString()
        {
            return Assembly;
        }
        #region IComparable Members

        /// <summary>
        /// Compares by Order alone, which the sort in GetResourceString relies on. ArrayList.Sort
        /// is not stable, so entries with equal orders may come out either way.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.Order.CompareTo((obj as DNJResource).Order);
        }

        #endregion
    }
    

    /// <summary>
    /// Class for resouces configuration
    /// </summary>
    /// 
    [Serializable()]
    public static class ResourcesConfig
    {
        /// <summary>
        /// Storing under an existing id replaces the earlier entry.
        /// </summary>
        private static Hashtable resources = new Hashtable();
        private static Hashtable LoadedResources = new Hashtable();
        private static bool loaded = false;

        public static Hashtable Resources
        {
            get
            {
                return resources;
            }
        }

        private static int GetMaxResOrder()
        {
            int res=0;
            foreach (DNJResource r in resources.Values)
            {
                if (r.Order > res)
                    res = r.Order;
            }
            return res;
        }
        /// <summary>
        /// Each entry starts at the table's current count. With an empty table, a plain "a" gets
        /// Order 0, and a following group "g" with children x and y stores "g.x" as 1 and "g.y" as
        /// 2. A replaced id does not grow the count, so orders can repeat.
        /// </summary>
        public static void AddResourcesList(List<DNJResource> source)
        {
            foreach(DNJResource r in source)
                AddResource(r, Resources.Count);
        }
        /// <summary>
        /// Order becomes the given order, and a group's children take consecutive orders from it.
        /// </summary>
        private static void AddResource(DNJResource r, int order)
        {
            string newid = r.ID;
            // Each child's ID is rewritten in place with the group prefix. An entry with an empty
            // Assembly but no children is stored as it is.
            if (string.IsNullOrEmpty(r.Assembly) && r.Resources != null && r.Resources.Count > 0)
            {
                foreach (DNJResource res in r.Resources)
                {
                    newid = r.ID + "." + res.ID;
                    res.Order = order++;
                    res.ID = newid;
                    resources[newid] = res;
                }
            }
            else
            {
                r.Order = order;
                resources[newid] = r;
            }
        }
     
        /// <summary>
        /// Add a new resource to the resources hashtable
        /// </summary>
        public static void AddResource(string id, string assembly)
        {
            // The added 1000 orders these resources after those of the lists loaded later.
            AddResource(new DNJResource(id, assembly), Resources.Count + 1000);
        }
        
        /// <summary>
        /// Does nothing unless a resource with this id is already stored.
        /// </summary>
        public static void AddResourceInnerScript(string id, string script)
        {
            if (resources[id]!=null)
                ((DNJResource)resources[id]).InnerScript = script;
        }
        /// <summary>
        /// Get generated ResourceString from added resources
        /// </summary>
        /// <returns></returns>
        public static string GetResourceString()
        {
            // Each entry is followed by a comma, so a non-empty result ends with one. No resources
            // give an empty string.
            string resString = "";
            //Sorted AssemblyInfo to take advantages of the existing loaded assemblies
            ArrayList ressort = new ArrayList(resources.Values);
            ressort.Sort();
            Hashtable compound_res = new Hashtable();
            foreach (DNJResource r in ressort)
            {
                string[] idParts = r.ID.Split(new char[] { '.' });
                // Only ids with exactly one dot count as group children; all others are written
                // whole.
                if (idParts.Length == 2)
                {
                    string ctrlName = idParts[0];
                    if (String.IsNullOrEmpty((compound_res[ctrlName] as string)))
                        compound_res[ctrlName] = idParts[1];
                    else
                        compound_res[ctrlName] = compound_res[ctrlName] + "," + idParts[1];
                    ctrlName = ctrlName + "[]";
                    // The leading comma makes the search match whole entries, so each "group[]"
                    // placeholder is written only once.
                    if (("," + resString).IndexOf("," + ctrlName + ",") < 0)
                        resString = resString + ctrlName + ",";
                }
                else
                    resString = resString + r.ID + ",";
            }              
            // Placeholders are then filled with child names in sorted order. For example, a (Order
            // 0), g.x (1) and g.y (2) first give "a,g[],", then "a,g[x,y],".
            foreach(string key in compound_res.Keys)
            {
                // The Replace matches whole "key[]" entries only, so a group name that ends another
                // group name (e.g. "b" and "ab") leaves the longer placeholder alone.
                resString = ("," + resString).Replace("," + key + "[],", "," + key + "[" + ((string)compound_res[key]).TrimEnd(new char[]{','}) + "],").Substring(1);
            }
            return resString;
        }
        /// <summary>
        /// Load DNJResource Object declared in an xml file in assembly resource 
        /// </summary>
        /// <param name="AssemblyName">Assembly Name</param>
        /// <param name="XmlResourceName">XmlResourceName</param>
        public static void LoadConfig(string AssemblyName, string XmlResourceName)
        { 
            //Prepend assemblyName to xml resource name
            XmlResourceName = AssemblyName + "." + XmlResourceName;
            // A name is recorded only after a successful load, so a missing assembly or resource
            // lets a later call retry.
            if (LoadedResources.ContainsKey(XmlResourceName))
                return;
            XmlSerializer xs = new XmlSerializer(typeof(List<DNJResource>));
            System.Reflection.Assembly ExecAssembly = null;
            try
            {
                // A failure to load the assembly is swallowed and the call returns.
                ExecAssembly = System.Reflection.Assembly.Load(AssemblyName);
            }
            catch
            {
                return;
            }
            System.IO.Stream resourceStream = ExecAssembly.GetManifestResourceStream(XmlResourceName);

            
            if (resourceStream == null)
                return;
            List<DNJResource> resXml = (List<DNJResource>)xs.Deserialize(resourceStream);
            resourceStream.Close();
            AddResourcesList(resXml);
            LoadedResources[XmlResourceName] = true;
        }
    }
}
