/*
 * Pairs a resource type with a list of integer ids, both set by the constructor.
 */
using System.Collections.Generic;
using Wellavio.Shared.Model.DB;

namespace Wellavio.Teacher.Core
{
    public struct CheckHomeworkStruct
    {
        public ResourceType HomeType;
        public List<int> Ids;
        public CheckHomeworkStruct(ResourceType homeType, List<int> ids)
        {
            HomeType = homeType;
            // Keeps the caller's list itself, not a copy.
            Ids = ids;
        }
    }
}
