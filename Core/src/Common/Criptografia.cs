using System;
using System.Security.Cryptography;
using System.Text;

namespace Core.Common
{
    public class Criptografia
    {
        /// <summary>
        /// Regresa la contraseña como se guarda en UsuarioPassword.Password: el SHA-256 de su
        /// texto en UTF-8, en base64. Es de un solo sentido; el login compara contra este valor.
        /// </summary>
        public static string Encripta(string texto)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(texto)));
            }
        }
    }
}
