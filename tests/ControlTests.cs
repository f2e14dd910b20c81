/*
 * Drives the shared WinForms controls without real input: protected handlers such as OnClick are
 * called by name through Ui.Raise or through a subclass, and results are read back from the
 * controls' properties and events. The list bar is checked for binding, inserting, button clicks
 * and selection, the tree for expanding and hit testing, the message box for the button it
 * returns, the image popup for listing and choosing files, and the rich text box for keeping text
 * and bold through RTF.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Framework.UI.WinForm.Controls.RTF;
using ListBarControl;
using melroZo.ControlLibrary.SuperTree;
using Xunit;
using TreeNode = melroZo.ControlLibrary.SuperTree.TreeNode;
using MessageBox = Fitness.Design.Classic.Controls.MessageBox;

namespace Fitness.Tests
{
    public class ControlTests
    {
        public class Row
        {
            public string name { get; set; }
            public int age { get; set; }
        }

        [Fact]
        public void AListBarBindsRowsRaisesItsEventsAndKeepsTheSelection()
        {
            // Rows are 40 pixels high, which the click below relies on: x 210 falls inside the
            // button's 200-240 span and y 52 lands in the second row, 10 to 12 pixels down, inside
            // the button's 5-25 band.
            var bar = new ListBar { Size = new Size(300, 200), ItemHeight = 40 };
            bar.FieldItems.Add(new TextObj { Name = "NameCol", FieldName = "name", FieldFormat = "用户名:{0}", Location = new Point(5, 5) });
            bar.FieldItems.Add(new ButtonObj { Name = "DiaryDelete", Text = "删除", RegClickEvent = true, Location = new Point(200, 5), Size = new Size(40, 20) });
            var added = new List<string>();
            var clicked = new List<string>();
            var selected = new List<int>();
            // An added item whose Data is null records a null name instead of throwing.
            bar.Items.ItemAdded += (s, e) => added.Add(((Row)e.Item.Data ?? new Row()).name);
            // The handler reads the bar's selected row, so the recorded name shows which row was
            // selected when the button event fired.
            bar.ItemButtonClick += (s, e) => clicked.Add(e.ClickItem.Name + ":" + ((Row)bar.SelectedItem.Data).name);
            bar.SelectionChanged += (s, e) => selected.Add(e.NewIndex);

            // Binding two rows makes two items, formats the name cell through FieldFormat and
            // selects the first item.
            bar.DataSource = new List<Row> { new Row { name = "张三", age = 30 }, new Row { name = "李四", age = 40 } };
            Assert.Equal(2, bar.Items.Count);
            Assert.Equal("用户名:李四", ((TextObj)bar.Items[1].Cells.First()).Text);
            Assert.Equal(0, bar.SelectedIndex);
            Assert.Same(bar.Items[0], bar.SelectedItem);

            var row = new Row { name = "王五" };
            var item = new ListBarItem(bar) { Data = row };
            // Inserted at index 0, the new item pushes the first bound row to index 1, which is
            // why the click below reports that row's name; DataBindingItem builds one cell per
            // field item, hence two.
            bar.Items.Insert(0, item);
            bar.DataBindingItem(item, row);
            Assert.Equal(2, item.Cells.Count());
            Assert.Equal("用户名:王五", ((TextObj)bar.Items[0].Cells.First()).Text);

            // a click on the second row's button selects the row, then reports the button
            Ui.Raise(bar, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 210, 40 + 2 + 10, 0));
            Assert.Equal(new[] { "DiaryDelete:张三" }, clicked);
            Assert.Equal(1, bar.SelectedIndex);

            // Removing the selected item at index 1 leaves two items, at most one of which may
            // stay selected; the index 1 set by the click must have gone through SelectionChanged.
            bar.Items.Remove(bar.Items[1]);
            Assert.Equal(2, bar.Items.Count);
            Assert.False(bar.Items[0].IsSelected && bar.Items[1].IsSelected);
            Assert.Contains(1, selected);

            // binding anew, as a page does when it is opened again, selects its first row
            bar.SelectedIndex = 0;
            bar.DataSource = new List<Row> { new Row { name = "赵六" } };
            Assert.True(bar.Items[0].IsSelected);
            Assert.Same(bar.Items[0], bar.SelectedItem);
        }

        /// <summary>
        /// Exposes the protected OnMouseClick so a click can be sent at x 10 and any height.
        /// </summary>
        private class TestTree : TreeControl
        {
            public void ClickAt(int y)
            {
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0));
            }
        }

        [Fact]
        public void ATreeExpandsOnClickAndReportsTheClickedNode()
        {
            var tree = new TestTree { Size = new Size(200, 300) };
            TreeNode root, article;
            // Nodes are added while updates are suspended; disposing the returned object resumes
            // them before any hit test.
            using (tree.SuspendUpdates())
            {
                root = tree.RootNodes.Add();
                root.Text = "知识库列表";
                article = root.ChildNodes.Add();
                article.Text = "文章";
            }
            var clicks = new List<TreeNode>();
            tree.NodeMouseClick += (s, e) => clicks.Add(e.Node);

            // Only the collapsed root is shown at first, so nothing lies at y 30; clicking the
            // root at y 5 expands it and brings its child to y 30.
            Assert.Null(tree.GetNodeAt(new Point(10, 30)));
            tree.ClickAt(5);
            Assert.True(root.Expanded);
            Assert.Same(article, tree.GetNodeAt(new Point(10, 30)));
            tree.ClickAt(30);
            // NodeMouseClick fires for the expanding click on the root as well as for the child,
            // and clicking the child selects it.
            Assert.Equal(new[] { root, article }, clicks);
            Assert.Same(article, tree.SelectedNode);
            tree.ClickAt(5);
            Assert.False(root.Expanded);
        }

        [Fact]
        public void AMessageBoxReturnsTheButtonChosen()
        {
            // MessageBox.Show returns only once a button is chosen, so a Forms timer, which still
            // ticks while the box is open, polls every 200 ms for the box, stops itself and clicks
            // its accept button.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f is Fitness.Design.Classic.Controls.FormMessageBox);
                if (box != null)
                {
                    timer.Stop();
                    ((Button)box.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            // Enter takes the default button, here the second: 否
            Assert.Equal(DialogResult.No, MessageBox.Show("确认删除吗?", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2));
            // The timer stopped itself on the first box and is restarted for the second, whose
            // accept button is expected to give OK.
            timer.Start();
            Assert.Equal(DialogResult.OK, MessageBox.Show("保存数据时出错", "提示信息"));
            timer.Dispose();
        }

        [Fact]
        public void AnImagePopupOffersTheFolderImagesAndReportsTheChosenOne()
        {
            // The images go under the startup folder because ImagePath below names the same folder
            // relative to it; the finally block removes them even when an assertion fails.
            string folder = Path.Combine(Application.StartupPath, "Images", "PopupTest");
            Directory.CreateDirectory(folder);
            try
            {
                foreach (string name in new[] { "a.png", "b.png" })
                {
                    using (var bmp = new Bitmap(8, 8))
                    {
                        bmp.Save(Path.Combine(folder, name));
                    }
                }
                var popup = new ImagePopup { ImagePath = @"Images\PopupTest\", CustomImagePath = @"Images\PopupTest\Custom\" };
                popup.Init(24, 24, 8, 8, 12, 8);
                SelectFaceArgs chosen = null;
                popup.Selected += (s, e) => chosen = e;
                // Images lists the two files, a before b, with a RelativePath that drops the
                // trailing separator.
                Assert.Equal(new[] { "a.png", "b.png" }, popup.Images.Select(i => i.FileName));
                Assert.Equal(@"Images\PopupTest", popup.Images[0].RelativePath);

                var owner = new Form();
                owner.Show();
                popup.Show(10, 10, owner, 2);
                // Each image is shown in a PictureBox tagged with it; clicking the second must
                // raise Selected with that image and hide the popup.
                Control second = Ui.Descendants(popup).OfType<PictureBox>().Single(p => p.Tag == popup.Images[1]);
                Ui.Raise(second, "OnClick", EventArgs.Empty);
                Assert.Equal("b.png", chosen.Img.FileName);
                Assert.False(popup.Visible);
                owner.Close();
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RichTextKeepsChineseTextAndFormattingThroughItsRtf()
        {
            // Bold 12-point text and an inline image are written between BeginUpdate and
            // EndUpdate, then the RTF is read back into a second box.
            var doc = new RichTextBoxEx();
            doc.BeginUpdate();
            doc.SelectionFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
            doc.AppendText("体重 65.0kg");
            doc.InsertGIF("weight", new Bitmap(6, 6), false);
            doc.EndUpdate();
            string rtf = doc.GetRtfText();

            var copy = new RichTextBoxEx();
            copy.SetRtfText(rtf);
            // StartsWith, because the inserted image adds content after the text; the first two
            // characters must still be bold.
            Assert.StartsWith("体重 65.0kg", copy.Text);
            copy.Select(0, 2);
            Assert.True(copy.SelectionFont.Bold);

            // A string that is not RTF is taken as plain text.
            copy.SetRtfText("纯文本");
            Assert.Equal("纯文本", copy.Text);
        }
    }
}
