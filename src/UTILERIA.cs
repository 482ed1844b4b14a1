/*
 * Shows a dark tree whose rows the form paints itself, filled by the constructor with generated
 * demo nodes. Mouse handlers record the node under the cursor in hoveredNode and repaint, and the
 * draw handler reads that field to pick each row's background before adding an arrow, white text
 * and a separator.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LanraTo.Storage;
using File = System.IO.File;


namespace LanraTo
{
    public partial class UTILERIA : Form
    {
        /// <summary>
        /// Node under the cursor, or null when there is none; the draw handler compares nodes to it
        /// by reference.
        /// </summary>
        private TreeNode hoveredNode;

        public UTILERIA()
        {
            InitializeComponent();

            // Hidden because the draw handler paints its own arrowRight/arrowDown images in place
            // of these glyphs.
            treeView1.ShowPlusMinus = false;

            // In OwnerDrawText mode e.Bounds is only the text label, so the row fill and arrow
            // positions are worked out from it.
            treeView1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            treeView1.DrawNode += new DrawTreeNodeEventHandler(TreeView1_DrawNode);

            treeView1.MouseMove += treeView1_MouseMove;
            treeView1.MouseLeave += treeView1_MouseLeave;

            CargarNodosDemo();
        }


        // Movimiento del ratón sobre el TreeView
        private void treeView1_MouseMove(object sender, MouseEventArgs e)
        {
            TreeNode node = treeView1.GetNodeAt(e.Location);
            // Repaints only when the hovered node changes; GetNodeAt returns null over empty
            // space, which clears the hover.
            if (node != hoveredNode)
            {
                hoveredNode = node;
                treeView1.Invalidate();
            }
        }

        // Cuando el ratón sale del TreeView
        private void treeView1_MouseLeave(object sender, EventArgs e)
        {
            hoveredNode = null;
            treeView1.Invalidate();
        }

        private void UTILERIA_Load(object sender, EventArgs e)
        {

        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void TreeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {

            // Runs from x 0 to the control's width, so the fill also covers the indent and arrow
            // space.
            Rectangle rowBounds = new Rectangle(
            0,
            e.Bounds.Top,
            treeView1.Width,
            e.Bounds.Height);

            Color backColor = ColorTranslator.FromHtml("#4D575F");
            Color selectColor = ColorTranslator.FromHtml("#3D67D0");
            Color hoverColor = ColorTranslator.FromHtml("#638DB6");
            Color lineColor = ColorTranslator.FromHtml("#000000");

            // Hover takes priority, so a selected node under the cursor gets the hover colour.
            if (e.Node == hoveredNode)
            {
                using (SolidBrush brush = new SolidBrush(hoverColor))
                    e.Graphics.FillRectangle(brush, rowBounds);   // cubrir TODA la fila
            }
            else if ((e.State & TreeNodeStates.Selected) != 0)
            {
                using (SolidBrush brush = new SolidBrush(selectColor))
                    e.Graphics.FillRectangle(brush, rowBounds);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(backColor))
                    e.Graphics.FillRectangle(brush, rowBounds);
            }


            int imgSize = 16;  // tamaño de tu ArrowRight/ArrowDown
            int left = e.Bounds.Left;
            // The arrow sits in the indent left of the label: with Bounds.Left 40 it starts at 40
            // - 16 - 4 = 20, and with a row height of 20, arrowY is Top + 2.
            int arrowX = left - imgSize - 4;            // 4 px de margen entre arrow y texto
            int arrowY = e.Bounds.Top + (e.Bounds.Height - imgSize) / 2;

            if (e.Node.Nodes.Count > 0)
            {
                Image arrow = e.Node.IsExpanded
                    ? imageList1.Images["arrowDown"]
                    : imageList1.Images["arrowRight"];

                e.Graphics.DrawImage(arrow, arrowX, arrowY, imgSize, imgSize);
            }

            // 4) texto (ahora recorrido hacia la derecha)
            TextRenderer.DrawText(
                e.Graphics,
                e.Node.Text,
                treeView1.Font,
                e.Bounds.Location,
                Color.White);

            // 5) línea separadora
            using (Pen pen = new Pen(lineColor))
            {
                // Drawn at Bottom - 1 so the line stays inside this row and the next row's fill,
                // which starts at this Bottom, does not cover it.
                e.Graphics.DrawLine(
                    pen,
                    0,
                    e.Bounds.Bottom - 1,
                    treeView1.Width,
                    e.Bounds.Bottom - 1);
            }

            // 6) deshabilitar dibujo default
            e.DrawDefault = false;
        }
        /// <summary>
        /// Builds 20 roots with 5 children each and 3 grandchildren per child, 420 nodes in all,
        /// while BeginUpdate holds off repainting until EndUpdate.
        /// </summary>
        private void CargarNodosDemo()
        {
            treeView1.BeginUpdate();

            for (int i = 1; i <= 20; i++)
            {
                var root = new TreeNode($"Raíz {i}")
                {
                    Tag = "folder"
                };

                for (int j = 1; j <= 5; j++)
                {
                    var child = new TreeNode($"  Item {i}.{j}")
                    {
                        Tag = "file"
                    };

                    for (int k = 1; k <= 3; k++)
                    {
                        // Aquí el Tag puede hacer referencia a la función
                        var grand = new TreeNode($"    Detalle {i}.{j}.{k}")
                        {
                            Tag = $"function"
                        };
                        child.Nodes.Add(grand);
                    }

                    root.Nodes.Add(child);
                }

                treeView1.Nodes.Add(root);
            }

            treeView1.EndUpdate();
        }
    }
}
