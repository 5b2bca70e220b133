/*
 * Time tables and the permission to add them; a new table is built with GetSerNewTimeTable, then
 * passed to CreateNewTimeTable.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerTimeTables
    {

        IList<ISerTimeTable> TimeTables { get; }

        bool HasAddTimeTablePermission { get; }

        ISerNewTimeTable GetSerNewTimeTable();

        Task<string> CreateNewTimeTable(ISerNewTimeTable timeTable);
    }
}
