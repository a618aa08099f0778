using AirCooledProductSelectSystem.Basics.Models;

namespace AirCooledProductSelectSystem.Models
{
    /// <summary>
    /// 价格信息
    /// </summary>
    public class PriceInfo: NotificationObject
    {
        /// <summary>
        /// ID
        /// </summary>
        public int BrandID { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        private decimal _price { get; set; }

        /// <summary>
        /// 机组型号
        /// </summary>
        public string UnitModel { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal price
        {
            get { return _price; }
            // The notified name must stay equal to the property name, or bindings to price will
            // not refresh after a rename.
            set { _price = value; RaisePropertyChanged("price"); }
        }

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
    }
}
