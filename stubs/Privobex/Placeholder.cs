namespace Privobex { }
