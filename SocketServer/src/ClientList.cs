using System.Collections.Generic;

namespace SocketServer
{
    class ClientList
    {
        /// <summary>
        /// Created on first read of Instance and kept for the life of the process.
        /// </summary>
        private static ClientList mySingleton;
        private List<Client> _client;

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


        public void AddClient(Client client)
        {
            // Add and Remove both lock the list itself, so callers of GetClientList should lock on
            // it too while iterating.
            lock (_client)
            {
                _client.Add(client);
            }
        }

        public void RemoveClient(Client client)
        {
            lock (_client)
            {
                // Removes only the first match; an absent client is ignored.
                _client.Remove(client);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<Client> GetClientList()
        {
            return _client;
        }

    }
}
