/*
 * Bindable display data for a unit's drawing sheets, split into four sections: outline,
 * foundation, spring shock-absorber load points, and notes. Each section has the same four parts:
 * a title, a header label, a header value and a FreezableCollection of ItemSource rows. Every
 * setter stores the value and calls RaisePropertyChanged so bound views refresh. Titles and
 * headers start with fixed text, and the two image strings start as null.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.CustomControls;
using System.Windows;

namespace AirCooledProductSelectSystem.Models.Project.BindModels
{
    public class UIMachineDrawingInfo : NotificationObject
    {
        /// <summary>
        /// A private auto-property serves as the backing store, so the string is null until
        /// UnitShapeImage is assigned.
        /// </summary>
        private string _UnitShapeImage { get; set; }
        public string UnitShapeImage
        {
            get { return _UnitShapeImage; }
            set { _UnitShapeImage = value; RaisePropertyChanged("UnitShapeImage"); }
        }

        /// <summary>
        /// Same pattern as the outline image: the string stays null until UnitFoundationImage is
        /// set.
        /// </summary>
        private string _UnitFoundationImage { get; set; }
        public string UnitFoundationImage
        {
            get { return _UnitFoundationImage; }
            set { _UnitFoundationImage = value; RaisePropertyChanged("UnitFoundationImage"); }
        }

        /// <summary>
        /// Default heading for the outline position table, which gives its values in millimetres.
        /// </summary>
        private string _UnitShapeTitle = "外形图位置点（单位：mm）";
        public string UnitShapeTitle
        {
            get { return _UnitShapeTitle; }
            set { _UnitShapeTitle = value; RaisePropertyChanged("UnitShapeTitle"); }
        }

        private string _UnitShapeHeadTitle = "机组型号";
        public string UnitShapeHeadTitle
        {
            get { return _UnitShapeHeadTitle; }
            set { _UnitShapeHeadTitle = value; RaisePropertyChanged("UnitShapeHeadTitle"); }
        }

        /// <summary>
        /// Every section starts with the same header value, so each one shows it until a caller
        /// replaces it with the real model.
        /// </summary>
        private string _UnitShapeHeadText = "SHAF80H";
        public string UnitShapeHeadText
        {
            get { return _UnitShapeHeadText; }
            set { _UnitShapeHeadText = value; RaisePropertyChanged("UnitShapeHeadText"); }
        }

        /// <summary>
        /// Rows start as an empty collection; adding rows in place is reported by the collection
        /// itself, while replacing the whole collection goes through the setter.
        /// </summary>
        private FreezableCollection<ItemSource> _UnitShapeDataSources = new FreezableCollection<ItemSource>();
        public FreezableCollection<ItemSource> UnitShapeDataSources
        {
            get { return _UnitShapeDataSources; }
            set { _UnitShapeDataSources = value; RaisePropertyChanged("UnitShapeDataSources"); }
        }

        /// <summary>
        /// Default heading for the foundation position table, also in millimetres.
        /// </summary>
        private string _UnitFoundationTitle = "地基图位置点（单位：mm）";
        public string UnitFoundationTitle
        {
            get { return _UnitFoundationTitle; }
            set { _UnitFoundationTitle = value; RaisePropertyChanged("UnitFoundationTitle"); }
        }

        private string _UnitFoundationHeadTitle = "机组型号";
        public string UnitFoundationHeadTitle
        {
            get { return _UnitFoundationHeadTitle; }
            set { _UnitFoundationHeadTitle = value; RaisePropertyChanged("UnitFoundationHeadTitle"); }
        }

        private string _UnitFoundationHeadText = "SHAF80H";
        public string UnitFoundationHeadText
        {
            get { return _UnitFoundationHeadText; }
            set { _UnitFoundationHeadText = value; RaisePropertyChanged("UnitFoundationHeadText"); }
        }

        private FreezableCollection<ItemSource> _UnitFoundationDataSources = new FreezableCollection<ItemSource>();
        public FreezableCollection<ItemSource> UnitFoundationDataSources
        {
            get { return _UnitFoundationDataSources; }
            set { _UnitFoundationDataSources = value; RaisePropertyChanged("UnitFoundationDataSources"); }
        }

        /// <summary>
        /// Default heading for the spring shock-absorber load-point table, in millimetres.
        /// </summary>
        private string _ShockAbsorberTitle = "弹簧减震器承重位置点（单位：mm）";
        public string ShockAbsorberTitle
        {
            get { return _ShockAbsorberTitle; }
            set { _ShockAbsorberTitle = value; RaisePropertyChanged("ShockAbsorberTitle"); }
        }

        private string _ShockAbsorberHeadTitle = "机组型号";
        public string ShockAbsorberHeadTitle
        {
            get { return _ShockAbsorberHeadTitle; }
            set { _ShockAbsorberHeadTitle = value; RaisePropertyChanged("ShockAbsorberHeadTitle"); }
        }

        private string _ShockAbsorberHeadText = "SHAF80H";
        public string ShockAbsorberHeadText
        {
            get { return _ShockAbsorberHeadText; }
            set { _ShockAbsorberHeadText = value; RaisePropertyChanged("ShockAbsorberHeadText"); }
        }

        /// <summary>
        /// Starts empty like the other section collections; ItemSource must be a DependencyObject
        /// type for FreezableCollection to accept it.
        /// </summary>
        private FreezableCollection<ItemSource> _ShockAbsorberDataSources = new FreezableCollection<ItemSource>();
        public FreezableCollection<ItemSource> ShockAbsorberDataSources
        {
            get { return _ShockAbsorberDataSources; }
            set { _ShockAbsorberDataSources = value; RaisePropertyChanged("ShockAbsorberDataSources"); }
        }

        /// <summary>
        /// Title of the notes section, which, unlike the other three, has no unit in its default
        /// text.
        /// </summary>
        private string _explainTitle = "说明";
        public string ExplainTitle
        {
            get { return _explainTitle; }
            set { _explainTitle = value; RaisePropertyChanged("ExplainTitle"); }
        }

        private string _explainHeadTitle = "机组型号";
        public string ExplainHeadTitle
        {
            get { return _explainHeadTitle; }
            set { _explainHeadTitle = value; RaisePropertyChanged("ExplainHeadTitle"); }
        }

        private string _explainHeadText = "SHAF80H";
        public string ExplainHeadText
        {
            get { return _explainHeadText; }
            set { _explainHeadText = value; RaisePropertyChanged("ExplainHeadText"); }
        }

        private FreezableCollection<ItemSource> _explainDataSources = new FreezableCollection<ItemSource>();
        public FreezableCollection<ItemSource> ExplainDataSources
        {
            get { return _explainDataSources; }
            set { _explainDataSources = value; RaisePropertyChanged("ExplainDataSources"); }
        }
    }
}
