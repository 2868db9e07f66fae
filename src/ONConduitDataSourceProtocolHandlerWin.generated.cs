/// <summary>
/// Stores a raw ONOutlineDataSource pointer given to InitWithDataSource; before that call the field
/// is null. Nothing here dereferences or frees the pointer, and Dispose only runs the empty
/// Destruct and suppresses finalization.
/// </summary>
internal class ONConduitDataSourceProtocolHandlerWin : global::System.IDisposable
{
    private unsafe ONOutlineDataSource* _dataSource;
    public ONConduitDataSourceProtocolHandlerWin() { }
    private void Destruct() {}
    public virtual unsafe void InitWithDataSource(ONOutlineDataSource* dataSource) { _dataSource = dataSource; }
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (disposing) { Destruct(); }
    }
    public void Dispose() { this.Dispose(true); global::System.GC.SuppressFinalize(this); }
}
