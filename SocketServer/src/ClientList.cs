/*
 * Keeps one process-wide list of Client objects behind a lazily created instance, with add, remove
 * and copy operations that each take the list's lock.
 */
using System.Collections.Generic;

namespace SocketServer
{
    class ClientList
    {
        private static ClientList mySingleton;
        private List<Client> _client;

        /// <summary>
        /// Created on first access.
        /// </summary>
        public static ClientList Instance
        {
            get
            {
                if (mySingleton == null)
                {
                    mySingleton = new ClientList();
                }
                return mySingleton;
            }
        }

        private ClientList()
        {
            _client = new List<Client>();
        }


        /// <summary>
        /// Adding the same client twice gives two entries.
        /// </summary>
        public void AddClient(Client client)
        {
            lock (_client)
            {
                _client.Add(client);
            }
        }

        /// <summary>
        /// Removes only the first entry equal to client; a client not in the list leaves it
        /// unchanged.
        /// </summary>
        public void RemoveClient(Client client)
        {
            lock (_client)
            {
                _client.Remove(client);
            }
        }

        /// <summary>
        /// A copy taken under the list's lock: clients are added and removed on other threads.
        /// </summary>
        public List<Client> GetClientList()
        {
            lock (_client)
            {
                return new List<Client>(_client);
            }
        }

    }
}
