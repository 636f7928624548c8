/*
 * A plain data record implementing IMorakhasi that carries vacation totals for one GharardadId.
 * SumVacationLeft is fractional, while the other totals are integers.
 */
using PacketParser.Attendance.InterFaces;

namespace PacketParser.Entities.Attendance
{
	public class WebAttMorakhasi:IMorakhasi
	{
		public int GharardadId { get; set; }
		public int SumVacationUsed { get; set; }
		public int SumVacationSaati { get; set; }
		public double SumVacationLeft { get; set; }
		public string SumVacationSaatiEquivalentDay { get; set; }
	}
}
