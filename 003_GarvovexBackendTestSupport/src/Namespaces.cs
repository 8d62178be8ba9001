// A namespace the library's files import but that holds no type they use.
namespace Garvovex.Backend.Test.Support.Attributes { }
