namespace ProgramadorBBB
{
    // Aberto pelo Assistente com o ckRadar marcado; o mesmo comando de controlador, sem bProgramador
    public class FrmCentralOnR : FrmCentralOn
    {
    }
}
