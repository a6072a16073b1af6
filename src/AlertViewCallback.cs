/// <summary>
/// Receives the index of the clicked alert button, 0 for the first.
/// </summary>
public delegate void AlertViewCallback(int btn);
