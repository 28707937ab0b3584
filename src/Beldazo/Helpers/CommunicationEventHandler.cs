namespace Beldazo.Helpers
{
    public delegate void CommunicationEventHandler(object sender, CommunicationEventArgs e);
}
