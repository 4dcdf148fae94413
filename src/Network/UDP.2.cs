namespace Network
{
  /// <summary>
  /// Signature for handlers of incoming UDP packets on a UDPSocket.
  /// </summary>
  public delegate void UDPPacketEventHandler(object sender, UDPPacketEventArgs E);

}
