namespace Nonlinear
{
}
