/*
 * Supplies a TreeView comparer that orders one node's children by their text, and a TLS callback
 * that accepts a certificate only when validation reported no policy errors.
 */
using System.Collections;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    /// <summary>
    /// Used to sort the TreeView nodes.
    /// </summary>
    public class NodeSorter : IComparer
    {
        private TreeNode _nodeToSort;
        private string _sortType;

        public NodeSorter(TreeNode node, string sortType)
        {
            _nodeToSort = node;
            _sortType = sortType;
        }

        /// <summary>
        /// Returns 0, treating the pair as equal, unless both nodes are direct children of the node
        /// given to the constructor; then "Ascending" orders them by Text with string.Compare and
        /// "Descending" swaps the arguments, while any other sort string leaves every pair equal.
        /// </summary>
        public int Compare(object x, object y)
        {
            TreeNode tx = (TreeNode)x;
            TreeNode ty = (TreeNode)y;

            if (tx.Parent == _nodeToSort && ty.Parent == _nodeToSort)
            {
                if (_sortType == "Ascending")
                {
                    return string.Compare(tx.Text, ty.Text);
                }
                else if (_sortType == "Descending")
                {
                    return string.Compare(ty.Text, tx.Text);
                }
            }

            return 0;
        }
    }

    public class CertificateOverride
    {
        public bool RemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
