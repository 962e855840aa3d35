namespace BelviRo.com.norreno {

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PostSnLCompletedEventHandler(object sender, PostSnLCompletedEventArgs e);
}
