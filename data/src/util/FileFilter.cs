using System;
using java.io;
using java.util;
using javax.swing.filechooser;

namespace util
{
/// <summary>Simple implementation of a filter for File files while browsing</summary>
public class FileFilter: javax.swing.filechooser.FileFilter
{
    /// Description of the file assembled from extensions
    public String description;
    /// Extensions contained by this FileFilter
    public java.util.ArrayList extensions;
    public virtual void addExtension(String s) => extensions.add(s);
    /// <summary>
    /// Directories always pass so the chooser can still navigate into them.
    /// </summary>
    public override bool accept(java.io.File file)
    {
        if (file.isDirectory()) return true;
        if (file.isFile())
        {
            // Suffix match is ordinal and case-sensitive, so "a.TXT" fails ".txt"; an empty
            // extension list rejects every file.
            for (java.util.Iterator i = extensions.iterator();i.hasNext();) if (file.getName().EndsWith((string)i.next(), StringComparison.Ordinal)) return true;
        }
        // Anything neither a directory nor a regular file is rejected.
        return false;
    }
    public virtual void setDescription(String s) => description = s;
    public override String getDescription() => description;
    /// <summary>
    /// Extensions start empty, so nothing but directories passes until addExtension is called.
    /// </summary>
    public FileFilter() => extensions = new java.util.ArrayList();
}
}
