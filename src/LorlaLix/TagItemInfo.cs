/*
 * Holds the state of one tag item: a Label string and two flags, downing and isHover. Each is a
 * plain get/set property over a private field, with no validation, default logic or change
 * notification, so callers set every value themselves.
 */
namespace LorlaLix
{
	public class TagItemInfo
	{
        private string labelValue;
        private bool downingValue;
        private bool hoverValue;

        public string Label
        {
            get
            {
                return labelValue;
            }
            set
            {
                labelValue = value;
            }
        }

        public bool downing
        {
            get
            {
                return downingValue;
            }
            set
            {
                downingValue = value;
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
