/*
 * Holds one environment variable entry for a list of IItem entries: a read-only description, the
 * scope it belongs to, and flags for exclusion and deletion. Every instance reports a zero Size,
 * and deleting an item only sets its deleted flag. The content, cookie and full-name values are
 * read-only from outside, because their setters are private.
 */
using System;
using System.Windows.Forms;

using Util;

namespace DC
{
    /// <summary>
    /// EnvItem represents an environment variable
    /// </summary>
    public class EnvItem : IItem
    {
        #region PVariables

        string m_description;
        private EnvironmentVariableTarget m_target;
        /// <summary>
        /// Both flags start false, and callers change them only through IsExcluded and IsDeleted.
        /// </summary>
        bool m_excluded = false;
        bool m_deleted = false;
        int m_imageindex = 0;

        #endregion

        #region Properties

        public Size Size
        {
            // Builds a new Size from 0 on each call, so every variable reports the same zero
            // value.
            get { return new Size(0); }
        }

        public bool IsExcluded
        {
            get { return m_excluded; }
            set { m_excluded = value; }
        }

        public bool IsDeleted
        {
            get { return m_deleted; }
            set { m_deleted = value; }
        }

        public string Description
        {
            get { return m_description; }
        }

        public int ImageIndex
        {
            set { m_imageindex = value; }
            get { return m_imageindex; }
        }

        /// <summary>
        /// Sets IsDeleted and returns the assigned true. wipeFreeSpace is ignored, and the variable
        /// itself is not modified here.
        /// </summary>
        public bool DeleteTarget(bool wipeFreeSpace)
        {
            return IsDeleted = true;
        }
        #endregion

        /// <summary>
        /// The target records whether the variable is process, user or machine scoped. The
        /// description cannot be changed after construction.
        /// </summary>
        public EnvItem(string description, EnvironmentVariableTarget target)
        {
            m_description = description;
            this.m_target = target;
        }

        string m_id;
        /// <summary>
        /// Backed by m_id and left null until the private setContent assigns it.
        /// </summary>
        public string Content
        {
            get
            {
                return m_id;
            }
        }
        private void setContent(string v)
        {
            m_id = v;
        }


        string m_cid;
         public string CookieId
        {
            get
            {
                return m_cid;
            }
        }
         private void setCookieId(string v)
        {
            m_cid = v;
        }


        string m_chost;
        public string CookieHost
        {
            get
            {
                return m_chost;
            }
        }
        private void setCookieHost(string v)
        {
            m_chost = v;
        }


        string m_cname;
        public string CookieName
        {
            get
            {
                return m_cname;
            }
        }
        private void setCookieName(string v)
        {
            m_cname = v;
        }

        
        string m_cfile;
        public string CookieDatabasePath
        {
            get
            {
                return m_cfile;
            }
        }
        private void setCookieDatabasePath(string v)
        {
            m_cfile = v;
        }
        
        
        string m_fname;
        public string FullName
        {
            get
            {
                return m_fname;
            }
        }
        private void setFullName(string v)
        {
            m_fname = v;
        }


        /// <summary>
        /// Returns the scope given at construction, which no member changes afterwards.
        /// </summary>
        public EnvironmentVariableTarget Target
        {
            get { return m_target; }
        }
    }
}
