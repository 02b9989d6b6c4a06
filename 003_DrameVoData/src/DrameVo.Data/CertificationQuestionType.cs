/*
 * Tells questions with one correct answer from those with several; 0 means unknown.
 */
namespace DrameVo.Data;

public enum CertificationQuestionType
{
	Unknown = 0,
	SingleCorrectAnswer = 1,
	MultipleCorrectAnswer = 2
}
