/*
 * Additional configuration validation contract: a pass check, a reason string and a
 * validate-or-throw method.
 */
namespace DrameVo.Data.Interfaces;

public interface IHasAdditionalConnectionConfigurationValidation
{
    string GetInvalidReason();
    bool AdditionalValidationIsOk();
    
    void ValidateOrThrowInvalidDataException();
}
