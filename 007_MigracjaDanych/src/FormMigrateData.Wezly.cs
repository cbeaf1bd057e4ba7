using System.Windows.Forms;

namespace MigracjaDanych
{
    public partial class FormMigrateData
    {
        /// <summary>
        /// Mono's TreeNode does not read the node names from the form's resources; the names equal
        /// the texts there, and CzytajListeObiektow finds the nodes by name.
        /// </summary>
        private static void NazwijWezly(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (string.IsNullOrEmpty(node.Name))
                {
                    node.Name = node.Text;
                }
                NazwijWezly(node.Nodes);
            }
        }
    }
}
