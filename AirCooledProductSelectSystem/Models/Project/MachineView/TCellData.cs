/*
 * Generic titled table cell holding a value, a unit and a visibility flag.
 */
namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    public class TCellData<T>
    {
       
        public T Data { get; set; }
        /// <summary>
        /// Copies Data, Title and IsVisibility but not Unit, so the copy's Unit is empty; when T is
        /// a reference type, Data is shared with the original.
        /// </summary>
        public TCellData<T> Clone()
        {
            return new TCellData<T>()
            {
                Data= this.Data,
                Title= this.Title,
                IsVisibility = this.IsVisibility
            };
        }
        public override string ToString()
        {
            // A null Data leaves nothing after the tab.
            return this.Title + "\t" + this.Data?.ToString();
        }
        public string Unit { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        public bool IsVisibility { get; set; } = true;

    }
}
