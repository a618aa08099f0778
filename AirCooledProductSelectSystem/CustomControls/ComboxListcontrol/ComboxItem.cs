/*
 * Holds the settings for one combo box: its title, integer-keyed options, default key, type tag
 * and visibility.
 */
using ALRITRA.ValueObjects;
using System.Collections.Generic;
using System.Windows;

namespace AirCooledProductSelectSystem.CustomControls.ComboxListcontrol
{
    public class ComboxItem : DependencyObject
    {
        public string Title { set; get; } = string.Empty;

        public IList<KeyValues<int>> Datas { set; get; }

        /// <summary>
        /// This is a key from Datas, not a list position.
        /// </summary>
        public int DefSelectKey { set; get; }

        public string ComboxType { set; get; }

        public bool IsVisibility { get; set; } = true;


    }
}
