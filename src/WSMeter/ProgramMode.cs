/*
 * Six modes, from Unknown to Calibrate, numbered 0 to 5 by default.
 */
namespace WSMeter
{
  enum ProgramMode
  {
    Unknown,
    NotConnected,
    Ready,
    MeasureWait,
    Measure,
    Calibrate
  }
}
