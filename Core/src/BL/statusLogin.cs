namespace Core.BL
{
    /// <summary>
    /// Resultado de la autentificación de un usuario (BE.Usuarios.AutentificaLogin).
    /// </summary>
    public enum statusLogin
    {
        AccesoCorrecto,
        PasswordExpiro,
        Bloqueado,
        LoginIncorrecto,
        PrimerIngreso,
        Deshabilitado,
        Error,
        Inexistente
    }
}
