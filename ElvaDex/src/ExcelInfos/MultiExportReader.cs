/*
 * Reads keys that list several actions separated by '||' into one MultiActionExportCellInfo. The
 * text is split into elements, each element is offered to the child readers in turn, and the first
 * cell returned joins the group. The group, not its members, is registered in the zone's
 * ActionPart. DefaultMultiExportReader supplies the child readers and sets IsChild on them so they
 * don't register themselves.
 */
using System.Collections.Generic;
namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// wrapper helper that use for multile export factory.
    /// </summary>
    public class MultiExportReader : ActionReader, IMultiActionReader
    {
        public MultiExportReader(IZoneInfo zone)
            : base(zone)
        {
        }

        #region Memebers
        public IList<IActionReader> Children { get; protected set; }
        #endregion

        protected override void OnInitialized()
        {
            base.OnInitialized();
            this.Children = new List<IActionReader>();
        }

        public override IActionCellInfo CreateContainer(int row, int column, string keyText)
        {

            IActionCellInfo cell = null;
            if (this.CheckKeyword(keyText))
            {
                var multiCell = new MultiActionExportCellInfo(row, column);
                // Example: '#*#DeleteAfterExport||AutoFit' loses the marker and splits into
                // 'DeleteAfterExport' and 'AutoFit'; empty pieces, as from '||||', are dropped.
                var elements = this.GetKeyTextElements(keyText);
                foreach (var element in elements)
                {
                    foreach (IActionReader child in this.Children)
                    {
                        var childCell = child.CreateContainer(row, column, element);
                        // An element that no child matches adds nothing, and the group is
                        // registered even when it has no children.
                        if (childCell != null)
                        {
                            multiCell.ChildrenActionCellInfo.Add(childCell);
                            break;
                        }
                    }
                }
                cell = multiCell;
                // The group is added after the loop, so a child DeleteAfterExportReader checking
                // for duplicates does not yet see it.
                this.Zone.ActionPart.Cells.Add(cell);
            }

            return cell;
        }

        public override bool CheckKeyword(string keyText)
        {
            // Uses Contains rather than StartsWith, so '||' anywhere in the text selects this
            // reader.
            return keyText.Contains(this.KeyWord);
        }

        private string[] GetKeyTextElements(string keyText)
        {
            return this.RemoveDetectExcelKey(keyText)
                .Split(new string[] { this.KeyWord }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        protected override string KeyWord
        {
            get
            {
                return "||";
            }
        }
    }

    public class DefaultMultiExportReader : MultiExportReader
    {
        public DefaultMultiExportReader(IZoneInfo zone)
            : base(zone)
        {
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            this.Children.Add(new DeleteAfterExportReader(this.Zone){IsChild = true});
            this.Children.Add(new AutoFitAfterExportReader(this.Zone) { IsChild = true });
            this.Children.Add(new ColumnAutoFitAfterExportReader(this.Zone) {IsChild = true});
            this.Children.Add(new RowAutoFitAfterExportReader(this.Zone) { IsChild = true });
        }
    }
}
