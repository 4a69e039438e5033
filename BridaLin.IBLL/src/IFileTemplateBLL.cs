using System.Collections.Generic;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// FileTemplate 业务接口（实现：FileTemplateBLL, FileTemplateService）
    /// </summary>
    public interface IFileTemplateBLL
    {
        FileTemplateResultDto<TemplateListDto> list(SearchListReqDto dto);
        FileTemplateResultDto<FileTemplateDetailDto> detail(SearchDetailReqDto dto);
        FileTemplateResultDto<List<VariableDto>> variable(SearchDetailReqDto dto);
        FileTemplateResultDto<object> favorite(FileTemplateReqDto dto);
        ToolTemplateDto GetToolTemplateInfo(string bidSectionId);
        FileTemplateResultDto<TemplateResultDoc> DelEvalMethodDocx(DelEvalMethodListDto dto);
    }
}
