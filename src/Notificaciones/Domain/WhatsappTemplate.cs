/*
 * Declares a template type with no members; the tests only count instances held in a list.
 */
namespace Valvidor.Notificaciones.Domain;

public class WhatsappTemplate
{
}
