/*
 * Discovers themes by loading each DLL in a theme folder, creating the first
 * ThemeDefinition-derived type found in it, and keeping one instance per name. Names are matched
 * case-insensitively, and the higher Version wins. Init fills the registry, and the indexer,
 * enumeration and GetDefaultTheme read it. CurrentTheme builds the default theme's resource
 * dictionary on first read and caches it in _currentTheme.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace ThemeCore
{
    public class ThemeManager : IEnumerable<ThemeDefinition>
    {
        protected Dictionary<string, ThemeDefinition> themes;

        public string ThemePath { get; set; }

        protected ResourceDictionary _currentTheme;

        public int Count
        {
            get
            {
                return this.themes.Count;
            }
        }
        public ResourceDictionary CurrentTheme
        {
            get
            {
                // On first read this uses GetDefaultTheme, which is null when Init found no
                // themes.
                return this._currentTheme ?? (this._currentTheme = this.GetDefaultTheme().LoadResourceDictionary());
            }
        }

        public virtual ThemeDefinition this[string name]
        {
            get
            {
                ThemeDefinition res;
                // An unknown name yields null rather than throwing.
                if (!themes.TryGetValue(name, out res))
                    return null;
                return res;
            }
        }

        public ThemeManager()
        {
            // With case-insensitive keys, "Dark" and "dark" from different DLLs compete for one
            // slot.
            themes = new Dictionary<string, ThemeDefinition>(StringComparer.InvariantCultureIgnoreCase);
            ThemePath = "Themes";
        }

        protected virtual void LoadTheme(string filename)
        {
            // Any failure in loading, reflecting or constructing is swallowed, so Init keeps
            // scanning the remaining files.
            try
            {
                Assembly asm = Assembly.LoadFile(filename);

                // Only the first assignable type counts, so if it is abstract the whole assembly
                // adds nothing.
                Type themetype = asm.GetTypes().FirstOrDefault(t => typeof(ThemeDefinition).IsAssignableFrom(t));
                if (themetype != null && !themetype.IsAbstract)
                {
                    ThemeDefinition instance = Activator.CreateInstance(themetype) as ThemeDefinition;
                    string name = instance.Name;

                    ThemeDefinition existing;
                    if (themes.TryGetValue(name, out existing))
                    {
                        // A strictly higher Version is needed, so on a tie (2 vs 2) the
                        // earlier-loaded theme stays.
                        if (instance.Version > existing.Version)
                        {
                            themes[name] = instance;
                        }
                    }
                    else
                    {
                        themes[name] = instance;
                    }
                }
            }
            catch
            {
            }
        }

        public virtual void Init()
        {
            string thdir;

            // An empty path uses the app base directory and a rooted path is used as is. A
            // relative one like the default "Themes" becomes base directory\Themes.
            if (string.IsNullOrEmpty(this.ThemePath))
            {
                thdir = AppDomain.CurrentDomain.BaseDirectory;
            }
            else if (System.IO.Path.IsPathRooted(this.ThemePath))
            {
                thdir = this.ThemePath;
            }
            else
            {
                thdir = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ThemePath);
            }

            DirectoryInfo di = new DirectoryInfo(thdir);
            foreach (FileInfo file in di.GetFiles("*.dll"))
            {
                LoadTheme(file.FullName);
            }
        }

        public virtual ThemeDefinition GetDefaultTheme()
        {
            // The fallback is the first theme in dictionary enumeration order.
            return this["Default"]
                ?? this.FirstOrDefault();
        }


        public IEnumerator<ThemeDefinition> GetEnumerator()
        {
            return themes.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return themes.Values.GetEnumerator();
        }
    }
}
