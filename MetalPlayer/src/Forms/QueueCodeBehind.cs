/*
 * Keeps file strings in a first-in, first-out queue and offers dequeue, peek, an emptiness check
 * and copying into a ListView.
 */
using System.Collections;
using System.Windows.Forms;

namespace MetalPlayer.Forms
{
    public class QueueCodeBehind
    {
        /// <summary>
        /// 32 is only the starting capacity, and the queue grows beyond it as needed.
        /// </summary>
        private Queue q = new Queue(32);

        public void ShowQueueForm()
        {
            QueueForm f = new QueueForm();

            f.Show();
        }

        public void AddToQueue(string file)
        {
            
            q.Enqueue(file);
        }

        public string GetNextItem()
        {
            try
            {
                // Dequeue throws on an empty queue, and the catch returns string.Empty instead.
                return q.Dequeue().ToString();
            }
            catch
            {
                return string.Empty;
            }

        }

        public string ReadNextItem()
        {
            try
            {
                // Returns the same item GetNextItem would, but leaves it in the queue.
                return q.Peek().ToString();
            }
            catch
            {
                return string.Empty;
            }

        }

        public void FillListView(ListView list)
        {
            // Items are added oldest first, and the list is not cleared beforehand.
            foreach (string str in q)
            {
                list.Items.Add(str);
            }
        }


        public bool CheckIfEmpty()
        {
            if (q.Count == 0)
                return true;
            else
                return false;
        }

    }

}
