/// <summary>
/// Native struct of the program's C++ half.
/// </summary>
public unsafe struct CfeaModel
{
}
