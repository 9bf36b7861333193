/*
 * Gives the client filtered lists of entities taken from BackServerStub.Instance, leaving out
 * those marked deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.BackServer;
using Brarovo.Data;

namespace Brarovo.Framework.Data
{
    /// <summary>
    /// The client's access to the server's entities.
    /// </summary>
    public class EntityManager
    {
        public static readonly EntityManager INSTANCE = new EntityManager();

        public List<T> GetAllNotDeleted<T>(Func<T, bool> filter) where T : Entity
        {
            // Each call reads every entity of type T again and builds a new list. Deleted entities
            // are dropped before the filter runs, so the filter never sees one.
            return BackServerStub.Instance.GetAll<T>().Where(entity => !entity.Deleted && filter(entity)).ToList();
        }
    }
}
