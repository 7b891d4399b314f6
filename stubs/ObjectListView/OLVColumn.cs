// Stand-in for BrightIdeasSoftware.OLVColumn (the ObjectListView library is not available here):
// a column header that gets its cell text and image from the row's model object.
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn()
        {
            IsEditable = true;
            Sortable = true;
        }

        /// <summary>Gives the value shown in the cell for a model.</summary>
        public AspectGetterDelegate AspectGetter { get; set; }

        /// <summary>Name of the model's property shown when there is no AspectGetter.</summary>

        /// <summary>Gives the image for a model: an Image, or a key or index into SmallImageList.</summary>
        public ImageGetterDelegate ImageGetter { get; set; }

        /// <summary>Kept for grouping, which the stand-in does not show.</summary>
        public GroupKeyGetterDelegate GroupKeyGetter { get; set; }

        /// <summary>The column takes the width that the other columns leave free.</summary>
        public bool FillsFreeSpace { get; set; }

        public bool IsEditable { get; set; }

        public bool Sortable { get; set; }

        public bool CellEditUseWholeCell { get; set; }

        public string ToolTipText { get; set; }

        public string GroupWithItemCountFormat { get; set; }

        public string GroupWithItemCountSingularFormat { get; set; }

        public object GetValue(object model)
        {
            if (model == null)
            {
                return null;
            }
            if (AspectGetter != null)
            {
                return AspectGetter(model);
            }
            return null;
        }

        public string GetStringValue(object model)
        {
            object value = GetValue(model);
            return value == null ? "" : value.ToString();
        }

        public Image GetImage(object model, ImageList imageList)
        {
            if (model == null || ImageGetter == null)
            {
                return null;
            }
            object image = ImageGetter(model);
            if (image is Image)
            {
                return (Image)image;
            }
            if (imageList == null)
            {
                return null;
            }
            if (image is int && (int)image >= 0 && (int)image < imageList.Images.Count)
            {
                return imageList.Images[(int)image];
            }
            if (image is string && imageList.Images.ContainsKey((string)image))
            {
                return imageList.Images[(string)image];
            }
            return null;
        }
    }
}
