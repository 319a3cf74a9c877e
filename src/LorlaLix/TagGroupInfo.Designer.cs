namespace LorlaLix
{
	public class TagGroupInfo
	{
        private string nameValue;
        private string openCloseStyleValue;
        private bool hoverValue;

        public string Name
        {
            get
            {
                return nameValue;
            }
            set
            {
                nameValue = value;
            }
        }

        public string OpenCloseStyle
        {
            get
            {
                return openCloseStyleValue;
            }
            set
            {
                openCloseStyleValue = value;
            }
        }

        public bool isHover
        {
            get
            {
                return hoverValue;
            }
            set
            {
                hoverValue = value;
            }
        }
	}
}
