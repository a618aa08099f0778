namespace ALRITRA.Dtos
{
    public class AreaDto
    {
        public int Id
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
    }
}
