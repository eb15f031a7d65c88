/*
 * Plain data pair linking a help ID to a named destination; its public parameterless constructor
 * and read-write properties let XmlSerializer load and save it.
 */
using System;

namespace AldaTor
{
    public class wHelpContext
    {
        protected string id = String.Empty;
        protected string namedDestination = String.Empty;

        public wHelpContext()
        {

        }
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public string NamedDestination
        {
            get { return namedDestination; }
            set { namedDestination = value; }
        }



    }
}
