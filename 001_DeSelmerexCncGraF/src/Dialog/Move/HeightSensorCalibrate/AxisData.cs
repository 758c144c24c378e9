namespace De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate
{
	/// <summary>
	/// Achsnummern für ManualMove.Step.
	/// Axis numbers as ManualMove.Step takes them.
	/// </summary>
	public class AxisData
	{
		public enum AxisEnum
		{
			achse_X = 0,
			achse_Y = 1,
			achse_Z = 2
		}
	}
}
