/*
 * Holds a cell area, float bounds with their companion flags, a decimal count, an image index and
 * a key, with no logic behind any property. Nothing checks the values, so Start may exceed End,
 * DecCount may be negative, and CellArea stays null until set. Unlike most model classes in this
 * namespace, it is not marked Serializable.
 */
namespace BELMETRO.Model
{
    public class RandomParams
    {
        /// <summary>
        /// The array is stored by reference, so changes a caller makes to its elements after
        /// assigning it show through CellArea.
        /// </summary>
        private string[] cellArea;

        public string[] CellArea
        {
            get { return cellArea; }
            set { cellArea = value; }
        }
        private bool isFloat;

        public bool IsFloat
        {
            get { return isFloat; }
            set { isFloat = value; }
        }
        private float start;

        public float Start
        {
            get { return start; }
            set { start = value; }
        }
        private float end;

        public float End
        {
            get { return end; }
            set { end = value; }
        }
        private float end2;

        public float End2
        {
            get { return end2; }
            set { end2 = value; }
        }
        private bool isLessStart;

        public bool IsLessStart
        {
            get { return isLessStart; }
            set { isLessStart = value; }
        }
        private bool isLessEnd;

        public bool IsLessEnd
        {
            get { return isLessEnd; }
            set { isLessEnd = value; }
        }
        private int decCount;

        public int DecCount
        {
            get { return decCount; }
            set { decCount = value; }
        }
        private int imageIndex;

        //单元格中图像的索引，0勾，1脸，2笑脸，3--16时间
        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; }
        }

        private string key;
        //key值(主要是成都的447的key值)
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
    }
}
