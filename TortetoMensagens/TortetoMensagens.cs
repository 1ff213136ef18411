namespace TortetoMensagens
{
}
